/*
 * Exercises the MIVILIA acquisition method model. It covers factory defaults, binary round trips
 * of the method stream and the configuration, and event list numbering, reordering and removal. It
 * also covers parameter range checks and correlation checks with their adjustments, and scan
 * parameters derived from event time. Each test builds its objects through the factories and
 * asserts only on observable results.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.MIVILIA.Debugger;
using NUnit.Framework;

namespace Calvetix.MIVILIA.Tests
{
    [TestFixture]
    public class MethodTests
    {
        /// <summary>
        /// Set once for the whole fixture, before any test runs.
        /// </summary>
        [OneTimeSetUp]
        public void Setup() => DebugLog.IsLoggerTestMode = true;

        [Test]
        public void DefaultMethodStream_SavesAndLoads()
        {
            var method = AcquisitionMethodFactoryMIVILIA.Create();
            var timeProgram = AcquisitionTimeProgramFactoryMIVILIA.Create();
            // A single item at 60000 ms, so GetLastTime on the parsed copy must return 60000.
            timeProgram.AddItem(new TimeProgramItemMIVILIA { Time = 60000, Code = TimeProgramItemMIVILIA.Types.TimeProgramCommandMIVILIA.DetectorHvRelative, Data = 10 });
            var stream = MethodStreamFactoryMIVILIA.Create(method, timeProgram, new AcquisitionDITempProgram());

            // Serialize and parse back; equality must hold for the whole stream, not only the
            // fields checked after it.
            var back = MethodStreamMIVILIA.ParseFromByteArray(stream.SerializeToByteArray());

            Assert.That(back, Is.EqualTo(stream));
            Assert.That(back.Method.EventList.GetEventCount(), Is.EqualTo(method.EventList.GetEventCount()));
            Assert.That(back.TimeProgram.GetLastTime(), Is.EqualTo(60000));
            // The default configuration must also survive a byte round trip, compared against a
            // second freshly created default.
            var config = ConfigInformationMIVILIA.ParseFromByteArray(ConfigInformationMIVILIA.Create().SerializeToByteArray());
            Assert.That(config, Is.EqualTo(ConfigInformationMIVILIA.Create()));
        }

        [Test]
        public void EditEvents_RenumbersAndKeepsScanFirst()
        {
            var list = AcquisitionEventListFactoryMIVILIA.Create();
            // Cleared so the list holds only the two events added below, whatever the factory put
            // in by default.
            list.Clear();
            var sim = AcquisitionEventFactoryMIVILIA.CreateSIMEvent();
            // The text is comma separated. The asserted result shows the non-numeric entry is
            // dropped and each value is stored in 0.0001 u units, so 219.0 becomes 2190000.
            sim.SimEvent.SetMz("69, 219.0, abc, 502");
            sim.StartTimeMsec = 60000;
            // AddEvent returns a key, which is used for every later lookup since event numbers
            // change.
            var simKey = list.AddEvent(sim);
            var scanKey = list.AddEvent(AcquisitionEventFactoryMIVILIA.CreateScanEvent());
            list.UpdateEventNo();
            // The SIM event was added first and starts at 60000 ms, yet gets number 1 only after
            // UpdateEventNo.
            Assert.That(list.GetEventByKeyId(simKey).EventNo, Is.EqualTo(1), "display order follows start time");

            Assert.That(list.GetEventByKeyId(simKey).SimEvent.MzList.Select(x => x.Mz00001Unit), Is.EqualTo(new uint[] { 690000, 2190000, 5020000 }));
            // Returns true here because the scan event was not first; afterwards the scan is 1 and
            // the SIM event is 2.
            Assert.That(list.ForceScanEventOne(), Is.True);
            Assert.That(list.GetEventByKeyId(scanKey).EventNo, Is.EqualTo(1));
            Assert.That(list.GetEventByKeyId(simKey).EventNo, Is.EqualTo(2));

            // RemoveEvent takes a collection of keys; FindEvent then gives a negative index for
            // the removed key.
            list.RemoveEvent(new[] { simKey });
            Assert.That(list.GetEventCount(), Is.EqualTo(1));
            Assert.That(list.FindEvent(simKey), Is.LessThan(0));
        }

        [Test]
        public void RangeValidation_ReportsAndAdjustsOutOfRangeValues()
        {
            // For end m/z, the AdjustRange results below show the limits are 1.50 and 1090.00,
            // with two decimal places allowed.
            var key = new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndMz);
            Assert.That(ParameterValidator.RangeValidate(key, "100.00", out _), Is.True);
            // Each kind of failure has its own detail: a value over the limit is TooBig, a third
            // decimal digit is UnitWrong, and text that is not a number is InvalidCast.
            Assert.That(ParameterValidator.RangeValidate(key, "5000", out var tooBig), Is.False);
            Assert.That(tooBig.ErrDetail, Is.EqualTo(ErrorDetail.TooBig));
            Assert.That(ParameterValidator.RangeValidate(key, "100.001", out var digits), Is.False);
            Assert.That(digits.ErrDetail, Is.EqualTo(ErrorDetail.UnitWrong));
            Assert.That(ParameterValidator.RangeValidate(key, "x", out var cast), Is.False);
            Assert.That(cast.ErrDetail, Is.EqualTo(ErrorDetail.InvalidCast));

            // AdjustRange clamps instead of rejecting: 5000 becomes the 1090.00 maximum, and 0.1
            // becomes the 1.50 minimum.
            Assert.That(ParameterValidator.AdjustRange(key, "5000"), Is.EqualTo(1090.00));
            Assert.That(ParameterValidator.AdjustRange(key, "0.1"), Is.EqualTo(1.50));
        }

        [Test]
        public void CorrelationValidation_AcceptsDefaultMethod()
        {
            var method = AcquisitionMethodFactoryMIVILIA.Create();
            var results = new List<ValidateResult>();
            var ok = ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationMIVILIA.Create(), false, 0, 0, false, 0, method, ref results);
            // The failure message joins each result's parameter id and detail, so a failing
            // default shows which checks fired.
            Assert.That(ok, Is.True, string.Join(";", results.Select(r => r.Key?.ParamId + ":" + r.ErrDetail)));
        }
    
        [Test]
        public void CorrelationValidation_FindsReversedRangesAndAdjustSwapsThem()
        {
            var method = AcquisitionMethodFactoryMIVILIA.Create();
            // The added event is fetched back by its key, so the edits below and the checks after
            // adjustment act on the stored instance.
            var ev = method.EventList.GetEventByKeyId(method.EventList.AddEvent(AcquisitionEventFactoryMIVILIA.CreateScanEvent()));
            // Both ranges are made invalid: start m/z 500 is above end m/z 50, and the end time
            // equals the start time.
            ev.ScanEvent.StartMz00001Unit = MzConverter.To10000u(500);
            ev.ScanEvent.EndMz00001Unit = MzConverter.To10000u(50);
            ev.EndTimeMsec = ev.StartTimeMsec;
            var results = new List<ValidateResult>();

            Assert.That(ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationMIVILIA.Create(), false, 0, 0, false, 0, method, ref results), Is.False);
            // Exactly these two results are expected, in any order.
            Assert.That(results.Select(r => (r.Key.ParamId, r.ErrDetail)), Is.EquivalentTo(new[] { (ParameterID.EndTime, ErrorDetail.Reverse), (ParameterID.EndMz, ErrorDetail.Reverse) }));

            // Adjustment works from the result list and edits the method in place: it swaps the
            // m/z bounds and moves the end time past the start time.
            ParameterValidator.AdjustAcqMethod(method, ref results);
            Assert.That(ev.ScanEvent.StartMz00001Unit, Is.EqualTo(MzConverter.To10000u(50)));
            Assert.That(ev.ScanEvent.EndMz00001Unit, Is.EqualTo(MzConverter.To10000u(500)));
            Assert.That(ev.EndTimeMsec, Is.GreaterThan(ev.StartTimeMsec));
        }

        [Test]
        public void ScanParameters_FollowEventTime()
        {
            var fast = AcquisitionEventFactoryMIVILIA.CreateScanEvent();
            fast.EventTimeMsec = 100;
            // The clone differs from the original only in event time, 100 ms against 1000 ms.
            var slow = fast.Clone();
            slow.EventTimeMsec = 1000;

            var f = fast.CalculateScanParameters();
            var s = slow.CalculateScanParameters();
            // A shorter event time gives a faster scan and fewer addition repeats. The margins
            // widen the m/z range at both ends. Settling time does not depend on event time.
            Assert.That(f.ScanSpeedUpers, Is.GreaterThan(s.ScanSpeedUpers));
            Assert.That(f.AdditionRepeatCount, Is.LessThan(s.AdditionRepeatCount));
            Assert.That(f.StartMz00001UnitMarginWidthAdded, Is.LessThan(fast.ScanEvent.StartMz00001Unit));
            Assert.That(f.EndMz00001UnitMarginWidthAdded, Is.GreaterThan(fast.ScanEvent.EndMz00001Unit));
            Assert.That(slow.GetSettlingTimeUsec(), Is.EqualTo(fast.GetSettlingTimeUsec()));
            // The margin-widened range is covered within the event time.
            Assert.That((s.EndMz00001UnitMarginWidthAdded - s.StartMz00001UnitMarginWidthAdded) / 10000.0 / s.ScanSpeedUpers * 1000, Is.LessThanOrEqualTo(slow.EventTimeMsec));

            // A 1 ms event is too short to scan. Its speed comes out as 0, and correlation
            // validation reports a single TooBig result.
            var list = AcquisitionEventListFactoryMIVILIA.Create();
            var tooFast = fast.Clone();
            tooFast.EventTimeMsec = 1;
            list.AddEvent(tooFast);
            // The method is built directly from this one-event list and default instrument
            // parameters.
            var method = new AcquisitionMethodMIVILIA { EventList = list, InstParam = InstParamFactoryMIVILIA.Create() };
            var results = new List<ValidateResult>();
            Assert.That(tooFast.CalculateScanParameters().ScanSpeedUpers, Is.EqualTo(0));
            Assert.That(ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationMIVILIA.Create(), false, 0, 0, false, 0, method, ref results), Is.False);
            Assert.That(results.Single().ErrDetail, Is.EqualTo(ErrorDetail.TooBig));
        }
    }
}
