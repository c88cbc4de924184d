using System;
using System.Linq;
using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using TimeType = System.Int64;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// LabSolutions RawData main class object.
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// Get the start and the end time including "rt"
        /// </summary>
        /// <param name="rt">RT</param>
        /// <param name="labsolgcmsParam">Ref : LabSolutionsGCMSParametersObject</param>
        /// <param name="startRT">(out) start time</param>
        /// <param name="endRT">(out) end time</param>
        /// <returns>Error code</returns>
        private IoModuleResult GetStartEndTimeIncludedRT(LabSolutionsGCMSParametersObject labsolgcmsParam, out long startRT, out long endRT, int rt)
        {
            // Outputs start at zero so callers get 0..0 when the segment cannot be found.
            startRT = 0;
            endRT = 0;
            short segment;
            IoModuleResult ret = RTimeToSegment(out segment, rt);
            if (Tool.Succeeded(ret))
            {
                int lStartTime, lEndTime;
                ret = labsolgcmsParam.GetAnalysisTime(out lStartTime, out lEndTime, segment);
                startRT = lStartTime;
                endRT = lEndTime;
            }
            // When rt lies in the last segment and the status is available, the segment's own end
            // is overridden below; this runs even if the segment lookup failed, so segment's value
            // then depends on RTimeToSegment.
            if (segment == GetSegmentMax() && null != m_pStatus)
            {
                // Only files whose class version is exactly "CLASS-5000" keep the segment's end
                // time; every other version takes the whole run's total time as the end.
                if (m_pStatus.classVer().CompareTo("CLASS-5000") != 0)
                {
                    endRT = m_pStatus.totalTime();
                }
            }
            return ret;
        }

        /// <summary>
        /// Get the start and the end time and intersection part, so keep this end start time
        /// </summary>
        /// <param name="startRT1">startTime1</param>
        /// <param name="endRT1">endTime1</param>
        /// <param name="startRT2">startTime2</param>
        /// <param name="endRT2">endTime2</param>
        /// <param name="lStartRT">(out) start time except different part</param>
        /// <param name="lEndRT">(out) end time except different part</param>
        private void GetStartEndAndTime(long startRT1, long endRT1, long startRT2, long endRT2, out long lStartRT, out long lEndRT)
        {
            lStartRT = Math.Max(startRT1, startRT2);
            lEndRT = Math.Min(endRT1, endRT2);
            // Disjoint ranges are not reported as empty: the bounds are swapped, so the result
            // spans the gap, e.g. 10..20 and 30..40 give 20..30.
            if (lStartRT > lEndRT)
            {
                TimeType tmpTime = lStartRT;
                lStartRT = lEndRT;
                lEndRT = tmpTime;
            }
        }
    }
}
