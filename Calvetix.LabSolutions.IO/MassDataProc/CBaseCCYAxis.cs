using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) Y-axis object
    /// </summary>
    internal abstract class CBaseCCYAxis
    {
        /// <summary>
        /// Convert Y value to tY
        /// </summary>
        /// <param name="YValue"></param>
        /// <param name="ptYValue"></param>
        /// <returns></returns>
        public abstract int YtotY(double YValue, ref double ptYValue);

        /// <summary>
        /// Convert tY value to Y value
        /// </summary>
        /// <param name="tYValue"></param>
        /// <param name="pYValue"></param>
        /// <returns></returns>
        public abstract int tYtoY(double tYValue, ref double pYValue);

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public abstract bool CreateCCYAxis(List<CDataPair> RareList);
    }
}
