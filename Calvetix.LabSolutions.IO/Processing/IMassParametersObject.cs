using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Processing
{
    /// <summary>
    /// The MS acquisition parameters as the stateless processing API reads them
    /// (implemented by MassParameters.MassParametersObject).
    /// </summary>
    public interface IMassParametersObject
    {
        bool IsSupported(ushort funcCode);

        AcqModes GetAcqMode(short segmentNo, short eventIndex);

        IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent);
    }
}
