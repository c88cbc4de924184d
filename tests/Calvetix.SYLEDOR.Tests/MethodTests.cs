/*
 * Tests for acquisition methods. They validate the default method, clamp out-of-range parameter
 * text, convert the method into the device's acquisition message and round-trip both through
 * bytes, then check the formula-to-mass helpers. NewMethod supplies the shared starting point: a
 * default method with one positive and one negative scan event.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.SYLEDOR.Device;
using NUnit.Framework;

namespace Calvetix.SYLEDOR.Tests
{
    public class MethodTests
    {
        /// <summary>
        /// Builds the default method with a positive scan event followed by a negative one, then
        /// wraps it with the default interface and time program. The order matters because later
        /// tests map event 0 to the positive voltage table.
        /// </summary>
        internal static MethodStream NewMethod()
        {
            var method = AcquisitionMethodFactory.Create();
            method.EventList.AddEvent(AcquisitionEventFactory.CreateScanEvent(Polarity.Positive));
            method.EventList.AddEvent(AcquisitionEventFactory.CreateScanEvent(Polarity.Negative));
            return MethodStreamFactory.Create(method, AcquisitionInterfaceParamFactory.Create(), AcquisitionTimeProgramFactory.Create());
        }

        [Test]
        public void BuildValidateAdjustAndRoundTripMethod()
        {
            var stream = NewMethod();
            var results = new List<ValidateResult>();
            // The untouched defaults must pass the cross-parameter validation; results only
            // collects findings.
            Assert.That(ParameterValidator.CorrelationValidateAcqMethod(ConfigInformationFactory.Create(), stream.Method, stream.Interface, stream.TimeProgram, ref results), Is.True);

            var key = new ParameterKey(MessageId.AcquisitionEvent, ParameterID.EndMz);
            // An end m/z of 999999 is out of range, and the returned result must flag an error.
            Assert.That(ParameterValidator.RangeValidate(key, "999999", out var bad), Is.False);
            Assert.That(bad.IsExistError, Is.True);
            Assert.That(ParameterValidator.RangeValidate(key, "500", out _), Is.True);
            // AdjustRange brings 999999 back into range, and the adjusted value must then
            // validate.
            var adjusted = ParameterValidator.AdjustRange(key, "999999");
            Assert.That(ParameterValidator.RangeValidate(key, adjusted.ToString(), out _), Is.True);

            var back = MethodStream.ParseFromByteArray(stream.SerializeToByteArray());
            // The event order, positive then negative, must survive the byte round trip.
            Assert.That(back.Method.EventList.Events.Select(e => e.Polarity), Is.EqualTo(new[] { Polarity.Positive, Polarity.Negative }));
            Assert.That(back, Is.EqualTo(stream));
        }

        [Test]
        public void ConvertMethodToDeviceParameters()
        {
            var stream = NewMethod();
            // Sampling rate and event time are set before conversion, so the device events carry a
            // positive event time.
            stream.Method.UpdateSamplingRateAndEventTime(1, 20);
            var device = stream.ConvertToDeviceAcquisitionParameters(
                VoltageTableFactory.InitializeVoltageTablePositive(), VoltageTableFactory.InitializeVoltageTableNegative(), false, 1);

            Assert.That(device.Header.AllEventNumber, Is.EqualTo(2));
            Assert.That(device.Information.AnalogMode, Is.EqualTo(AnalogMode.Off));
            // Each event must map to the voltage table of its own polarity.
            Assert.That(device.EventParameterList.Select(e => e.VoltageTableNumber), Is.EqualTo(new[] { VoltageTableNumber.Positive, VoltageTableNumber.Negative }));
            var scan = device.EventParameterList[0];
            Assert.That(scan.AcqMode, Is.EqualTo(EventAcqMode.Q1Scan));
            Assert.That(scan.ScanParameter.Settlingtime10Us, Is.EqualTo(100));
            Assert.That(scan.EventTimeMsec, Is.GreaterThan(0));
            Assert.That(scan.ScanParameter.MzStart10Mu, Is.LessThan(10000));   // the 100-1000 u scan plus its margins
            // In the same units, 100000 is 1000 u, so the converted end must lie past the scan's
            // upper bound.
            Assert.That(scan.ScanParameter.MzEnd10Mu, Is.GreaterThan(100000));
            var hv = scan.ScanParameter.ScanVoltageList.Single(v => v.VoltageID == CoMSVoltageID.MainProbeHv);
            // The main probe HV is the absolute value of the event's interface voltage, so a
            // negative kV setting arrives as its positive magnitude.
            Assert.That(hv.VoltageValue, Is.EqualTo(System.Math.Abs(stream.Method.EventList.Events[0].InterfaceVoltageKV)).Within(1e-6));
            // the device message is sent as protobuf: it must round-trip
            Assert.That(AcquisitionParameter.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(device)), Is.EqualTo(device));
        }

        [Test]
        public void ConvertRejectsUnsupportedInterface()
        {
            var stream = NewMethod();
            // APPI is not a supported ionization mode for conversion, so the conversion must throw
            // ArgumentOutOfRangeException.
            stream.Interface.IonizationMode = InterfaceType.Appi;
            Assert.Throws<System.ArgumentOutOfRangeException>(() => stream.ConvertToDeviceAcquisitionParameters(
                VoltageTableFactory.InitializeVoltageTablePositive(), VoltageTableFactory.InitializeVoltageTableNegative(), false, 1));
        }

        [Test]
        public void DefaultAdductListsCarryTheirListsPolarity()
        {
            Assert.That(AdductIon.DefaultNegativeAdducts().Select(a => a.Polarity), Is.All.EqualTo(Polarity.Negative));
            Assert.That(AdductIon.DefaultPositiveAdducts().Select(a => a.Polarity), Is.All.EqualTo(Polarity.Positive));
        }

        [Test]
        public void ChemicalFormulaMasses()
        {
            // The expected value is the monoisotopic mass of glucose, to within 1e-5.
            Assert.That(MzConverter.ChemicalFormulaToMonoisotopicMass("C6H12O6"), Is.EqualTo(180.063388).Within(1e-5));
            // The molecular weight uses average atomic masses, hence the looser 2e-3 tolerance.
            Assert.That(MzConverter.ChemicalFormulaToMolecularWeight("H2O"), Is.EqualTo(18.015).Within(2e-3));
            // The parenthesised group expands to C3H8O, so the result matches the monoisotopic
            // mass of that formula.
            Assert.That(MzConverter.StringToMonoisotopicMass("CH3(CH2)2OH"), Is.EqualTo(60.057515).Within(1e-5));
            // A plain number is taken as the mass itself.
            Assert.That(MzConverter.StringToMonoisotopicMass("123.5"), Is.EqualTo(123.5));
            // An unknown element symbol gives NaN rather than an exception.
            Assert.That(MzConverter.ChemicalFormulaToMonoisotopicMass("Xx2"), Is.NaN);
        }
    }
}
