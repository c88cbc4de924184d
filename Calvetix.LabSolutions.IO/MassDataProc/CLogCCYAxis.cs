using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) Y-axis logarithmic object
    /// </summary>
    internal class CLogCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CLogCCYAxis()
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
            // Zero or negative Y is outside the domain of Log10, and CreateCCYAxis
            // rejects zero as well.
            if (YValue				<= 0)		return -6;

            ptYValue = Math.Log10(YValue);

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
            // The inverse of log10 accepts any tY.
            pYValue = (double)Math.Pow(10, tYValue);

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

                // Zero or negative Y rejects the whole list.
                if (DataY			<= 0)			return false;
            }

            return true;
        }
    }
}
