using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X-axis object
    /// </summary>
    internal abstract class CBaseCCXAxis
    {
        /// <summary>
        /// Convert X value to tX
        /// </summary>
        /// <param name="XValue">X value</param>
        /// <param name="tXValue">converted tX value</param>
        /// <returns></returns>
        public abstract int XtotX(double XValue, ref double tXValue);

        /// <summary>
        /// Convert tX to X value
        /// </summary>
        /// <param name="tXValue">X value</param>
        /// <param name="pXValue">Storage destination for converted X value</param>
        /// <returns></returns>
        public abstract int tXtoX(double tXValue, ref double pXValue);

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public abstract bool CreateCCXAxis(List<CDataPair> RareList);
    }
}
