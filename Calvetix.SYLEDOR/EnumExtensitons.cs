/*
 * Extension methods that map between FWPortInstrumentStatus and PortInstrumentStatus. The four
 * shared states, PowerDown, NotReady, Ready and Run, translate one to one in both directions.
 * Values outside those four are handled differently in each direction.
 */
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR
{
    static public class EnumExtensitons
    {
        static public PortInstrumentStatus ConvertToSWValue(this FWPortInstrumentStatus status)
        {
            switch (status)
            {
                case FWPortInstrumentStatus.PowerDown:
                    return PortInstrumentStatus.PowerDown;
                case FWPortInstrumentStatus.NotReady:
                    return PortInstrumentStatus.NotReady;
                case FWPortInstrumentStatus.Ready:
                    return PortInstrumentStatus.Ready;
                case FWPortInstrumentStatus.Run:
                    return PortInstrumentStatus.Run;
                // Any value outside the four known states, such as an integer cast to the enum,
                // becomes InvalidValue rather than throwing.
                default:
                    return PortInstrumentStatus.InvalidValue;
            }
        }

        static public FWPortInstrumentStatus ConvertToFWValue(this PortInstrumentStatus status)
        {
            switch (status)
            {
                case PortInstrumentStatus.Ready:
                    return FWPortInstrumentStatus.Ready;
                case PortInstrumentStatus.Run:
                    return FWPortInstrumentStatus.Run;
                case PortInstrumentStatus.NotReady:
                    return FWPortInstrumentStatus.NotReady;
                case PortInstrumentStatus.PowerDown:
                    return FWPortInstrumentStatus.PowerDown;
                // InvalidValue or any other unmatched value fails a Trace assertion, and if
                // execution continues it is reported as PowerDown.
                default:
                    System.Diagnostics.Trace.Assert(false);
                    return FWPortInstrumentStatus.PowerDown;

            }
        }
    }
}
