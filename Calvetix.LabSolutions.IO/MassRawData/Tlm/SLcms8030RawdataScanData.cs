/*
 * Holds one scan record's Q1 and Q3 range words and its intensity array, filled by the scan branch
 * of either Tlm8030AcqData parser.
 */
namespace Calvetix.LabSolutions.IO.MassRawData.Tlm
{
    internal class SLcms8030RawdataScanData
    {
        #region constructor
        #endregion

        #region method
        #endregion

        #region field
        internal uint _q1ScanStartMz;
        internal uint _q1ScanEndMz;
        internal uint _q3ScanStartMz;
        internal uint _q3ScanEndMz;
        internal uint[] _intensity;
        #endregion

        #region Clear
        /// <summary>
        /// Resets the ranges to zero and drops the array, so a later SIM-mode load leaves no scan
        /// data behind.
        /// </summary>
        internal void Clear()
        {
            _q1ScanStartMz = 0;
            _q1ScanEndMz = 0;
            _q3ScanStartMz = 0;
            _q3ScanEndMz = 0;
            _intensity = null;
        }
        #endregion
    }
}
