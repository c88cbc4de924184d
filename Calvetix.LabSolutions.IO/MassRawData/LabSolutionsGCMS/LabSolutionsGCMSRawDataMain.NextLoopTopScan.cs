using System;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Timers;

namespace Calvetix.LabSolutions.IO.MassRawData.LabSolutionsGCMS
{
    /// <summary>
    /// A class of LabSolutions Raw data reader
    /// </summary>
    partial class LabSolutionsGCMSRawDataMain : IDisposable
    {
        /// <summary>
        /// Get scan number since a scan that had loop top attribute.
        /// </summary>
        /// <param name="scanNo">Read scan No.</param>
        private uint GetNextLoopTopScanNo(uint scanNo, short direction)
        {
            // The status object does the search; scanNo and direction pass through unchanged, so
            // its range and direction rules apply here.
            return m_pStatus.GetNextLoopTopScanNo(scanNo, direction);
        }
    }
}
