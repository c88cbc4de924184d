using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X axis in 1 / square object
    /// </summary>
    internal class CSqrdInverseCCXAxis : CBaseCCXAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSqrdInverseCCXAxis()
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
            // Example: X 2 gives 0.25, and tXtoX(0.25) gives 2 again.
            if (XValue <= 0)		return -6;

            tXValue = 1 / (XValue * XValue);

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
            // Only positive tX has a real, positive reciprocal square root.
            if (tXValue <= 0)		return -6;

            pXValue = 1 / Math.Sqrt(tXValue);

            return 0;
        }

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public override bool CreateCCXAxis(List<CDataPair> RareList)
        {
            for (int LoopI = 0; LoopI < RareList.Count; LoopI++)
            {
                CDataPair pData		= RareList[LoopI];

                double DataX		= 0;
                double DataY		= 0;
                double Weight		= 0;
                pData.GetDataInfo(ref DataX, ref DataY, ref Weight);

                // Non-positive X is rejected, matching XtotX.
                if (DataX			<= 0)			return false;
            }

            return true;
        }
    }
}
