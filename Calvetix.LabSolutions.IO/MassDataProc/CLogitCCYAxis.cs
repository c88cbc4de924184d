using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Y-axis logit object
    /// </summary>
    internal class CLogitCCYAxis : CBaseCCYAxis
    {
        /// <summary>
        /// m_YMaxValue
        /// </summary>
        protected double	m_YMaxValue;
        /// <summary>
        /// m_YMinValue
        /// </summary>
        protected double	m_YMinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public CLogitCCYAxis()
        {
            m_YMaxValue		= 0;
            m_YMinValue		= 0;
        }

        /// <summary>
        /// Convert Y value to tY
        /// </summary>
        /// <param name="YValue">Y value</param>
        /// <param name="ptYValue">converted tY value</param>
        /// <returns></returns>
        public override int YtotY(double YValue, ref double ptYValue)
        {
            // Y must lie within the padded range set by CreateCCYAxis; -8 means below it and -7
            // means above it.
            if (YValue		< m_YMinValue)		return -8;
            if (YValue		> m_YMaxValue)		return -7;

            // Y is scaled to a fraction p in the range 0 to 1 and mapped to ln(p/(1-p)); p of 0.5
            // gives 0.
            double theP		= (YValue - m_YMinValue) / (m_YMaxValue - m_YMinValue);
            ptYValue		= Math.Log(theP / (1 - theP));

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
            // The inverse logistic always gives p between 0 and 1, so the result stays inside the
            // padded range.
            double theP		= Math.Exp(tYValue) / (1 + Math.Exp(tYValue));
            pYValue			= (m_YMaxValue - m_YMinValue) * theP + m_YMinValue;

            return 0;
        }

        /// <summary>
        /// Generate a method to fit the internal data table
        /// </summary>
        /// <returns></returns>
        public override bool CreateCCYAxis(List<CDataPair> RareList)
        {
            double MaxValue = double.MinValue;
            double MinValue = double.MaxValue;
            for (int LoopI = 0; LoopI < RareList.Count; LoopI++)
            {
                double tDataX			= 0;
                double tDataY			= 0;
                double tWeight			= 0;
                RareList[LoopI].GetDataInfo(ref tDataX, ref tDataY, ref tWeight);

                // Only Y is scanned; X and weight are ignored.
                if (MaxValue			< tDataY)		MaxValue = tDataY;
                if (MinValue			> tDataY)		MinValue = tDataY;
            }

            // Padding by a tenth of the span keeps the data off the bounds where the logit is
            // infinite; example Y from 0 to 10 gives a range of -1 to 11. If all Y are equal the
            // span is zero and YtotY divides by zero.
            m_YMaxValue					= MaxValue + (MaxValue - MinValue) / 10;
            m_YMinValue					= MinValue - (MaxValue - MinValue) / 10;

            return true;
        }
    }
}
