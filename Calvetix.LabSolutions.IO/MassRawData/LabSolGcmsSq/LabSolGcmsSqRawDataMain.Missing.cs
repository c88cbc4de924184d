using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolGcmsSq
{
    internal partial class LabSolGcmsSqRawDataMain
    {
        // Spectrum sub-mode of a subtraction (SubModeToNum / NumToSubMode): the stored codes, 5 unassigned.
        internal enum eSubMode
        {
            None = 0,
            Start = 1,
            End = 2,
            Average = 3,
            PeakTop = 4,
            Complex = 6
        }

        // This unfinished reader never fills its wrapper fields, so there is nothing to release.
        public void Dispose()
        {
        }

        // Called by LabSolGcmsSqRawDataObject's retrieval overrides, which nothing reaches (the reader is never created).
        internal IoModuleResult GetMSDetectorDelayTime() => throw Unfinished();

        internal int SubDelayTime(int rt) => throw Unfinished();

        internal IoModuleResult GetSpcForm(out MassSpcForm specForm) => throw Unfinished();

        private static NotSupportedException Unfinished()
            => new NotSupportedException("The LabSolutions GC/MS (SQ) reader does not implement this.");
    }
}
