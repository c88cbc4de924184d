/*
 * Both methods convert between retention time and segment number through the same steps: load the
 * mass parameters, pass their wrapper pointer to a repository wrapper, and map the native return
 * code. They share the m_iomoduleGCMSRawDataRepository field. Whichever method runs first creates
 * it through CreateWrapperClass, and later calls reuse it. A null parameter object gives E_FAIL
 * without touching the repository.
 */
using System;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassParameters;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    #region <class LabSolutionsGCMSRawDataMain>
    /// <summary>
    /// LabSolutionsGCMSRawDataMain class
    /// </summary>
    internal partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        #region <public method>

        #region <Convert time & segment number methods>  ★2

        #region <RTimeToSegment>
        /// <summary>
        /// Convert the retention time to segment number.
        /// </summary>
        /// <param name="segmentNo">Segment number</param>
        /// <param name="rt">Retention time</param>
        /// <returns>IoModuleResult</returns>
        public IoModuleResult RTimeToSegment(out short segmentNo, int rt)
        {
            // The out value starts at 0, so callers read 0 whenever the conversion does not run or
            // fails before the native call.
            segmentNo = 0;

            IoModuleResult result = IoModuleResult.S_OK;

            LabSolutionsGCMSParametersObject massParameters = LoadMassParameters();
            if (massParameters != null)
            {
				IntPtr ptr = massParameters.GetParametersWrapper();

                // The repository is created lazily here and in SegmentToRTime, so a single
                // instance serves both conversions once creation has succeeded.
                if (m_iomoduleGCMSRawDataRepository == null)
                {
                    result = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                }

                // If creation failed, result already holds that failure code and the conversion
                // call is skipped.
                if (Tool.Succeeded(result) && m_iomoduleGCMSRawDataRepository != null)
                {
                    // A native return of 0 becomes 0, and any other value collapses to -99999, so
                    // the specific native code is not passed on; for example, 5 and -1 both yield
                    // -99999.
                    result = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.RTimeToSegment(rt, ref segmentNo, ptr) == 0 ? 0 : -99999);
                }

            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }
        #endregion

        #region <SegmentToRTime>
        /// <summary>
        /// Convert segment number to retention time.
        /// </summary>
        /// <param name="startRT">Segment start time</param>
        /// <param name="endRT">Segment end time</param>
        /// <param name="segmentNo">Segment number</param>
        /// <returns>IoModuleResult</returns>
        public IoModuleResult SegmentToRTime(out int startRT, out int endRT, short segmentNo)
        {
            startRT = 0;
            endRT = 0;

            IoModuleResult result = IoModuleResult.S_OK;

            LabSolutionsGCMSParametersObject massParameters = LoadMassParameters();
            if (massParameters != null)
            {
				IntPtr ptr = massParameters.GetParametersWrapper();

                if (m_iomoduleGCMSRawDataRepository == null)
                {
                    result = CreateWrapperClass("IoModuleGCMSRawDataRepositoryObject", ref m_iomoduleGCMSRawDataRepository, null);
                }

                if (Tool.Succeeded(result) && m_iomoduleGCMSRawDataRepository != null)
                {
                    // The same 0 or -99999 mapping applies, but this call also passes m_pStatus
                    // alongside the parameters pointer.
                    result = (IoModuleResult)((int)m_iomoduleGCMSRawDataRepository.SegmentToRTime(ref startRT, ref endRT, segmentNo, m_pStatus, ptr) == 0 ? 0 : -99999);
                }

            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }
        #endregion

        #endregion
        #endregion
    }
    #endregion
}
