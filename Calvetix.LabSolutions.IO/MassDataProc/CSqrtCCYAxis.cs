using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Y-axis square (squared) of the (core) object
    /// </summary>
    internal class CSqrtCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSqrtCCYAxis()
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
            if (YValue				< 0)		return -6;

            // Zero is allowed because sqrt(0) is 0.
            ptYValue				= Math.Sqrt(YValue);

            return 0;
        }

        /// <summary>
        /// Convert tY to Y value
        /// </summary>
        /// <param name="tYValue">tY value</param>
        /// <param name="pYValue">Storage destination for converted Y value</param>
        /// <returns></returns>
        public override int tYtoY(double tYValue, ref double pYValue)
        {
            // A square root is never negative, so negative tY has no source Y.
            if (tYValue				< 0)		return -6;

            pYValue					= tYValue * tYValue;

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

                // Zero Y is kept, which matches YtotY.
                if (DataY			< 0)			return false;
            }

            return true;
        }
    }
}
