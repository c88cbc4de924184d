using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X axis-instance Instances of
    /// </summary>
    internal class CInverseCCXAxis : CBaseCCXAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CInverseCCXAxis()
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
            // Zero is excluded to avoid dividing by it, and negatives are excluded to keep the
            // axis one-sided.
            if (XValue <= 0)		return -6;

            tXValue = 1 / XValue;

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
            // Only positive tX can come from positive X, so the same range is required going back.
            if (tXValue <= 0)		return -6;

            pXValue = 1 / tXValue;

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

                // Any X at or below zero fails the list, matching XtotX.
                if (DataX			<= 0)			return false;
            }

            return true;
        }
    }
}
