/*
 * Exposes one static call that forwards a chromatogram, its peak tables and a following degree to
 * MassDataProcObject.CorrectBaselineForChromatogram, reordering the arguments so the peak tables
 * come first, with no checks of its own.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.Processing
{
    public static class BaselineCorrection
    {
        public static void CorrectBaseline(MassChromatogramObject chromatogram,
                IReadOnlyList<MassPeakTable> peakTableList, double baselineFollowingDegree)
        {
            MassDataProc.MassDataProcObject.CorrectBaselineForChromatogram(peakTableList, chromatogram, baselineFollowingDegree);
        }
    }
}
