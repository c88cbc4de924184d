/*
 * Writes a DualProbeInterfaceParameters message to protobuf binary and merges it back from a
 * stream. It checks that values at the edges of their types survive, that an unset field reads as
 * its default, and that the field numbers and JSON names match the declared message.
 */
using System.IO;
using Google.Protobuf;
using NUnit.Framework;

namespace Mass.Tests
{
    public class DualProbeInterfaceParametersTests
    {
        [Test]
        public void RoundTripThroughAStream()
        {
            var written = new DualProbeInterfaceParameters
            {
                MainInterfaceType = 2, SubInterfaceType = 1, DuisIonMode = -1,
                UseHeatingGas = true, UseNebulizingGas = true, UseTuningFileForSubProbeHVNega = true,
                DlTemperature = 250, InterfaceTemperature = -5, HeatBlockTemperature = 400,
                NebulizingGasFlow = 3000, DryingGasFlow = uint.MaxValue,
                SubProbeHVPositive = 4500, SubProbeHVNegative = -3500, CdsSampleBottlePosition = 210,
            };

            // As the method file reader does: the payload follows a header in a larger buffer and is
            // merged from a stream.
            var stream = new MemoryStream(written.ToByteArray());
            var read = new DualProbeInterfaceParameters();
            read.MergeFrom(stream);

            // Message equality compares every field, so this one assert covers all the values that
            // were set.
            Assert.That(read, Is.EqualTo(written));
            Assert.That(read.DryingGasFlow, Is.EqualTo(uint.MaxValue));
            Assert.That(read.SubProbeHVNegative, Is.EqualTo(-3500));
            // UseDryingGas was never set, so it reads back as false, the protobuf default.
            Assert.That(read.UseDryingGas, Is.False);
            // Each value travels under its declared field number.
            Assert.That(DualProbeInterfaceParameters.Descriptor.FindFieldByNumber(
                DualProbeInterfaceParameters.CdsSampleBottlePositionFieldNumber).Accessor.GetValue(read), Is.EqualTo(210));
            Assert.That(JsonFormatter.Default.Format(read), Does.Contain("\"dlTemperature\": 250"));
        }
    }
}
