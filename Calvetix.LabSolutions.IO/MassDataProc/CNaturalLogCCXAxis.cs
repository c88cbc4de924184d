using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// (Core) X axis logarithmic object
    /// </summary>
    internal class CNaturalLogCCXAxis : CBaseCCXAxis
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CNaturalLogCCXAxis()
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
            if (XValue <= 0)		return -6;

            // Natural log needs a strictly positive X; example X e gives 1.
            tXValue = Math.Log(XValue);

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
            // exp is defined for every tX, so this never fails.
            pXValue = Math.Exp(tXValue);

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

                // One non-positive X rejects the list.
                if (DataX			<= 0)			return false;
            }

            return true;
        }
    }
}
