/*
 * Builds default scan-mode and SIM-mode acquisition events whose start, end and event times come
 * from parameter-range defaults converted from minutes or seconds to whole milliseconds. Each
 * event's own sub-event comes from a separate factory, and the initializer assigns only the
 * sub-event that matches its mode.
 */
using Calvetix.MIVILIA.Parameter;
namespace Calvetix.MIVILIA
{
    public static class AcquisitionEventFactoryMIVILIA
    {
        public static AcquisitionEventMIVILIA CreateScanEvent()
        {
            // KeyId and EventNo start at zero. Adding 0.5 before the uint cast rounds a
            // non-negative value to the nearest millisecond, so a 0.0125 s default becomes 12.5 +
            // 0.5 = 13.
            return new AcquisitionEventMIVILIA
            {
                KeyId = 0 ,
                EventNo = 0 ,
                AcquisitionMode = AcqMode.Scan,
                StartTimeMsec = (uint) (ParameterRanges.AnalysisStartTime_min.DefaultValue*60*1000 + 0.5),
                EndTimeMsec = (uint)(ParameterRanges.AnalysisEndTime_min.DefaultValue*60*1000 + 0.5),
                EventTimeMsec = (uint) (ParameterRanges.AnalysisEventTimeScan_sec.DefaultValue*1000 + 0.5),
                IsManualInputEventTimeMsec = false,
                CompoundName = "",
                ScanEvent = AcquisitionScanEventFactoryMIVILIA.Create()
            };
        }

        public static AcquisitionEventMIVILIA CreateSIMEvent()
        {
            // Matches the scan event except that the event time uses the SIM default and the SIM
            // sub-event is filled in place of the scan one.
            return new AcquisitionEventMIVILIA
            {
                KeyId = 0 ,
                EventNo = 0 ,
                AcquisitionMode = AcqMode.Sim,
                StartTimeMsec = (uint) (ParameterRanges.AnalysisStartTime_min.DefaultValue*60.0*1000.0 + 0.5),
                EndTimeMsec = (uint)(ParameterRanges.AnalysisEndTime_min.DefaultValue*60*1000 + 0.5),
                EventTimeMsec = (uint) (ParameterRanges.AnalysisEventTimeSIM_sec.DefaultValue*1000 + 0.5),
                IsManualInputEventTimeMsec = false,
                CompoundName = "",
                SimEvent = AcquisitionSimEventFactoryMIVILIA.Create()
            };
        }
    }

}
