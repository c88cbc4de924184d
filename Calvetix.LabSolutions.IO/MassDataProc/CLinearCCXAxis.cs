using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X-axis primary object
    /// </summary>
    internal class CLinearCCXAxis : CBaseCCXAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CLinearCCXAxis()
        {
        }

        /// <summary>
        /// Convert X value to tX
        /// </summary>
        /// <param name="XValue">X value</param>
        /// <param name="tXValue">converted tX value</param>
        /// <returns></returns>
        public override int XtotX(double XValue, ref double tXValue)
        {
            // Identity transform; every X is accepted, so conversion never fails.
            tXValue					= XValue;

            return 0;
        }

        /// <summary>
        /// Convert tX to X value
        /// </summary>
        /// <param name="tXValue">X value</param>
        /// <param name="pXValue">Storage destination for converted X value</param>
        /// <returns></returns>
        public override int tXtoX(double tXValue, ref double pXValue)
        {
            pXValue					= tXValue;

            return 0;
        }

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public override bool CreateCCXAxis(List<CDataPair> RareList)
        {
            // Every data set is accepted because the identity transform has no domain limit.
            return true;
        }
    }
}
