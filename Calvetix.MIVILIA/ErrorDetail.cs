/*
 * Detail codes that qualify an error; None is the zero value and therefore the default.
 */
namespace Calvetix.MIVILIA
{
	public enum ErrorDetail
	{
		None,
		TooBig,
		TooSmall,
		UnitWrong,
		InvalidCast,
		Reverse,
		InvalidAcqTime,
		InvalidSolvent,
		NoMassNumber,
		OverScanEvents,
		OverEvents,
		OverChannels,
		ShorterStartTime,
		NoDIRate,
		NoDITemperature,
		IllegalDIProgram,
		Other
	}
}
