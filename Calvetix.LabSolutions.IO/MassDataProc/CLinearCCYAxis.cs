using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    ///	Y-axis object of (core) type
    /// </summary>
    internal class CLinearCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CLinearCCYAxis()
        {
        }

        /// <summary>
        /// Convert Y value to tY
        /// </summary>
        /// <param name="YValue">Y value</param>
        /// <param name="ptYValue">converted tY value</param>
        /// <returns></returns>
        public override int YtotY(double YValue, ref double ptYValue)
        {
            // Identity transform; every Y is accepted.
            ptYValue = (double)YValue;

            return 0;
        }

        /// <summary>
        /// Convert tY to Y value
        /// </summary>
        /// <param name="tYValue">tY value</param>
        /// <param name="pYValue">Storage destination converted Y value</param>
        /// <returns></returns>
        public override int tYtoY(double tYValue, ref double pYValue)
        {
            pYValue = tYValue;

            return 0;
        }

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public override bool CreateCCYAxis(List<CDataPair> RareList)
        {
            // Every list is accepted because the identity has no domain limit.
            return true;
        }
    }
}
