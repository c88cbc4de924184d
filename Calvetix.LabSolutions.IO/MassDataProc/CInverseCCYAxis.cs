using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) Y-axis instance
    /// </summary>
    internal class CInverseCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CInverseCCYAxis()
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

            // Only positive Y is taken, so tY is always positive.
            ptYValue				= 1 / YValue;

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

            // Example: tY 0.5 gives back Y 2.
            pYValue					= 1 / tYValue;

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
