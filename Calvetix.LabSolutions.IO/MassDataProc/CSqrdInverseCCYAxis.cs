using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) 1 / square Y-axis object
    /// </summary>
    internal class CSqrdInverseCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSqrdInverseCCYAxis()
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
            if (YValue				<= 0)		return -6;

            // Example: Y 2 gives 0.25.
            ptYValue				= 1 / (YValue * YValue);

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
            if (tYValue				<= 0)		return -6;

            // Only a positive tY can come from a positive Y through 1/Y^2.
            pYValue					= 1 / Math.Sqrt(tYValue);

            return 0;
        }

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public override bool CreateCCYAxis(List<CDataPair> RareList)
        {
            for (int LoopI = 0; LoopI < RareList.Count; LoopI++)
            {
                CDataPair pData		= RareList[LoopI];

                double DataX		= 0;
                double DataY		= 0;
                double Weight		= 0;
                pData.GetDataInfo(ref DataX, ref DataY, ref Weight);

                // Zero or negative Y rejects the list.
                if (DataY			<= 0)			return false;
            }

            return true;
        }
    }
}
