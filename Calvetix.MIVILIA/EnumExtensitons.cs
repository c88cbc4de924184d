/*
 * Converts port instrument status between the device firmware enum and the software enum, in both
 * directions. Firmware values outside the four known states become InvalidValue, while an
 * unmatched software value fails an assertion and falls back to PowerDown.
 */
using System.Diagnostics;

namespace Calvetix.MIVILIA
{
    public static class EnumExtensitons
    {
        public static PortInstrumentStatus ConvertToSWValue(this Device.FWPortInstrumentStatus status)
        {
            switch (status)
            {
                case Device.FWPortInstrumentStatus.PowerDown:
                    return PortInstrumentStatus.PowerDown;
                case Device.FWPortInstrumentStatus.NotReady:
                    return PortInstrumentStatus.NotReady;
                case Device.FWPortInstrumentStatus.Ready:
                    return PortInstrumentStatus.Ready;
                case Device.FWPortInstrumentStatus.Run:
                    return PortInstrumentStatus.Run;
                // Any unmatched firmware value, such as an out-of-range integer cast to the enum,
                // maps here instead of throwing.
                default:
                    return PortInstrumentStatus.InvalidValue;
            }
        }

        public static Device.FWPortInstrumentStatus ConvertToFWValue(this PortInstrumentStatus status)
        {
            switch (status)
            {
                case PortInstrumentStatus.Ready:
                    return Device.FWPortInstrumentStatus.Ready;
                case PortInstrumentStatus.Run:
                    return Device.FWPortInstrumentStatus.Run;
                case PortInstrumentStatus.NotReady:
                    return Device.FWPortInstrumentStatus.NotReady;
                case PortInstrumentStatus.PowerDown:
                    return Device.FWPortInstrumentStatus.PowerDown;
                default:
                    // InvalidValue lands here, since no case above matches it. If execution
                    // continues past the assertion, PowerDown is returned.
                    Trace.Assert(false);
                    return Device.FWPortInstrumentStatus.PowerDown;
            }
        }
    }
}
