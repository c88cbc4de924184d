/*
 * Instrument monitor states; NotConnected is the zero value and therefore the default.
 */
namespace Calvetix.MIVILIA
{
	public enum MonitorStatus
	{
		NotConnected,
		Vacuum_NotReady,
		AcquisitionStandby_NotReady,
		AcquisitionStandby_Ready,
		AcquisitionRunning,
		PeakMonitorRunning,
		Autotuning,
		SystemChecking,
		End
	}
}
