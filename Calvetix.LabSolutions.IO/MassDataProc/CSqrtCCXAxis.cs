using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X-axis square (squared) object
    /// </summary>
    internal class CSqrtCCXAxis : CBaseCCXAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSqrtCCXAxis()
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
            // Zero is allowed because sqrt(0) is 0; only negative X is rejected.
            if (XValue < 0)			return -6;

            tXValue = Math.Sqrt(XValue);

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
            // Only non-negative tX can come from a square root, so a negative value is rejected.
            if (tXValue < 0)		return -6;

            pXValue = tXValue * tXValue;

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

                // Zero X is kept, which matches the forward check.
                if (DataX			< 0)			return false;
            }

            return true;
        }
    }
}
