using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.LSSDataProc;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    public partial class MassDataProcObject
    {
        /// <summary>The audit-trail text of a peak detection algorithm (021's tests call it here), as the LC/GC processing gives it.</summary>
        internal string GetAlgorithmString(PeakPickAlgorithms algorithm)
        {
            return LSSDataProcObject.GetAlgorithmString(algorithm);
        }
    }
}
