/*
 * Offsets a mass chromatogram's retention-time window by the stored delay time, adding it to both
 * StartRT and EndRT so the width is unchanged.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassRawData;
using System;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {

        internal void ShiftChromWithDelayTime(MassChromatogramObject chrom)
        {
            // With zero delay the chromatogram is left untouched.
            if (m_delayTime != 0)
            {
                chrom.StartRT += m_delayTime;
                chrom.EndRT += m_delayTime;
            }
        }

    }
}
