using System.Collections.Generic;
using Peak = Calvetix.AIPeakIntegration.Peak;
using AIChromatoID = Calvetix.LabSolutions.IO.LSSDataProc.AIChromatoID;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// The AI peaks of the MS peak integration per chromatogram (the
    /// MS callers read Calvetix.AIPeakIntegration peaks, the LC one of LSSDataProc holds the LC
    /// client's peaks).
    /// </summary>
    internal class AIPeakDictionary : Dictionary<AIChromatoID, List<Peak>>
    {
    }
}
