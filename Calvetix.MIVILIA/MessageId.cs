/*
 * Kinds of acquisition and instrument messages; AcquisitionMethod is the zero default.
 */
namespace Calvetix.MIVILIA
{
	public enum MessageId
	{
		AcquisitionMethod,
		AcquisitionEvent,
		AcquisitionTimeProgram,
		InstrumentParameter,
		AcquisitionDITempProgram
	}
}
